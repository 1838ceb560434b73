namespace CyvaRix
{
    partial class frmVerifyLabor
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
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotalHours12 = new System.Windows.Forms.TextBox();
            this.txtTotalHours11 = new System.Windows.Forms.TextBox();
            this.txtTotalHours10 = new System.Windows.Forms.TextBox();
            this.txtPartTime12 = new System.Windows.Forms.TextBox();
            this.txtPartTime11 = new System.Windows.Forms.TextBox();
            this.txtPartTime10 = new System.Windows.Forms.TextBox();
            this.txtTotalHours9 = new System.Windows.Forms.TextBox();
            this.txtPartTime9 = new System.Windows.Forms.TextBox();
            this.txtFullTime12 = new System.Windows.Forms.TextBox();
            this.txtFullTime11 = new System.Windows.Forms.TextBox();
            this.txtFullTime10 = new System.Windows.Forms.TextBox();
            this.txtFullTime9 = new System.Windows.Forms.TextBox();
            this.txtPosition12 = new System.Windows.Forms.TextBox();
            this.txtPosition11 = new System.Windows.Forms.TextBox();
            this.txtPosition10 = new System.Windows.Forms.TextBox();
            this.txtPosition9 = new System.Windows.Forms.TextBox();
            this.txtPartTime5 = new System.Windows.Forms.TextBox();
            this.txtFullTime8 = new System.Windows.Forms.TextBox();
            this.txtFullTime7 = new System.Windows.Forms.TextBox();
            this.txtPosition5 = new System.Windows.Forms.TextBox();
            this.txtPartTime8 = new System.Windows.Forms.TextBox();
            this.txtFullTime6 = new System.Windows.Forms.TextBox();
            this.txtPosition6 = new System.Windows.Forms.TextBox();
            this.txtPosition8 = new System.Windows.Forms.TextBox();
            this.txtTotalHours1 = new System.Windows.Forms.TextBox();
            this.txtPosition7 = new System.Windows.Forms.TextBox();
            this.txtPosition1 = new System.Windows.Forms.TextBox();
            this.txtPartTime7 = new System.Windows.Forms.TextBox();
            this.txtTotalHours8 = new System.Windows.Forms.TextBox();
            this.txtFullTime1 = new System.Windows.Forms.TextBox();
            this.txtPartTime6 = new System.Windows.Forms.TextBox();
            this.txtTotalHours7 = new System.Windows.Forms.TextBox();
            this.txtFullTime5 = new System.Windows.Forms.TextBox();
            this.txtPartTime1 = new System.Windows.Forms.TextBox();
            this.txtTotalHours6 = new System.Windows.Forms.TextBox();
            this.txtTotalHours5 = new System.Windows.Forms.TextBox();
            this.txtTotalHours4 = new System.Windows.Forms.TextBox();
            this.txtPartTime4 = new System.Windows.Forms.TextBox();
            this.txtFullTime4 = new System.Windows.Forms.TextBox();
            this.txtPosition4 = new System.Windows.Forms.TextBox();
            this.txtTotalHours3 = new System.Windows.Forms.TextBox();
            this.txtPartTime3 = new System.Windows.Forms.TextBox();
            this.txtFullTime3 = new System.Windows.Forms.TextBox();
            this.txtTotalHours2 = new System.Windows.Forms.TextBox();
            this.txtPartTime2 = new System.Windows.Forms.TextBox();
            this.txtFullTime2 = new System.Windows.Forms.TextBox();
            this.txtPosition3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtPosition2 = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit Labor Expended";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.statusBar_Main.Size = new System.Drawing.Size(496, 30);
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
            this.movablePanel1.Size = new System.Drawing.Size(496, 339);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.movableTableLayout1.ColumnCount = 4;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.movableTableLayout1.Controls.Add(this.label7, 3, 1);
            this.movableTableLayout1.Controls.Add(this.label6, 2, 1);
            this.movableTableLayout1.Controls.Add(this.label5, 1, 1);
            this.movableTableLayout1.Controls.Add(this.label2, 0, 1);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours12, 3, 13);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours11, 3, 12);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours10, 3, 11);
            this.movableTableLayout1.Controls.Add(this.txtPartTime12, 2, 13);
            this.movableTableLayout1.Controls.Add(this.txtPartTime11, 2, 12);
            this.movableTableLayout1.Controls.Add(this.txtPartTime10, 2, 11);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours9, 3, 10);
            this.movableTableLayout1.Controls.Add(this.txtPartTime9, 2, 10);
            this.movableTableLayout1.Controls.Add(this.txtFullTime12, 1, 13);
            this.movableTableLayout1.Controls.Add(this.txtFullTime11, 1, 12);
            this.movableTableLayout1.Controls.Add(this.txtFullTime10, 1, 11);
            this.movableTableLayout1.Controls.Add(this.txtFullTime9, 1, 10);
            this.movableTableLayout1.Controls.Add(this.txtPosition12, 0, 13);
            this.movableTableLayout1.Controls.Add(this.txtPosition11, 0, 12);
            this.movableTableLayout1.Controls.Add(this.txtPosition10, 0, 11);
            this.movableTableLayout1.Controls.Add(this.txtPosition9, 0, 10);
            this.movableTableLayout1.Controls.Add(this.txtPartTime5, 2, 6);
            this.movableTableLayout1.Controls.Add(this.txtFullTime8, 1, 9);
            this.movableTableLayout1.Controls.Add(this.txtFullTime7, 1, 8);
            this.movableTableLayout1.Controls.Add(this.txtPosition5, 0, 6);
            this.movableTableLayout1.Controls.Add(this.txtPartTime8, 2, 9);
            this.movableTableLayout1.Controls.Add(this.txtFullTime6, 1, 7);
            this.movableTableLayout1.Controls.Add(this.txtPosition6, 0, 7);
            this.movableTableLayout1.Controls.Add(this.txtPosition8, 0, 9);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours1, 3, 2);
            this.movableTableLayout1.Controls.Add(this.txtPosition7, 0, 8);
            this.movableTableLayout1.Controls.Add(this.txtPosition1, 0, 2);
            this.movableTableLayout1.Controls.Add(this.txtPartTime7, 2, 8);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours8, 3, 9);
            this.movableTableLayout1.Controls.Add(this.txtFullTime1, 1, 2);
            this.movableTableLayout1.Controls.Add(this.txtPartTime6, 2, 7);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours7, 3, 8);
            this.movableTableLayout1.Controls.Add(this.txtFullTime5, 1, 6);
            this.movableTableLayout1.Controls.Add(this.txtPartTime1, 2, 2);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours6, 3, 7);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours5, 3, 6);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours4, 3, 5);
            this.movableTableLayout1.Controls.Add(this.txtPartTime4, 2, 5);
            this.movableTableLayout1.Controls.Add(this.txtFullTime4, 1, 5);
            this.movableTableLayout1.Controls.Add(this.txtPosition4, 0, 5);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours3, 3, 4);
            this.movableTableLayout1.Controls.Add(this.txtPartTime3, 2, 4);
            this.movableTableLayout1.Controls.Add(this.txtFullTime3, 1, 4);
            this.movableTableLayout1.Controls.Add(this.txtTotalHours2, 3, 3);
            this.movableTableLayout1.Controls.Add(this.txtPartTime2, 2, 3);
            this.movableTableLayout1.Controls.Add(this.txtFullTime2, 1, 3);
            this.movableTableLayout1.Controls.Add(this.txtPosition3, 0, 4);
            this.movableTableLayout1.Controls.Add(this.label4, 3, 0);
            this.movableTableLayout1.Controls.Add(this.label3, 2, 0);
            this.movableTableLayout1.Controls.Add(this.label1, 1, 0);
            this.movableTableLayout1.Controls.Add(this.lblComments, 0, 0);
            this.movableTableLayout1.Controls.Add(this.txtPosition2, 0, 3);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.movableTableLayout1.RowCount = 15;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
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
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Size = new System.Drawing.Size(496, 339);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(419, 25);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(3);
            this.label7.Size = new System.Drawing.Size(70, 20);
            this.label7.TabIndex = 61;
            this.label7.Text = "Hours";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(343, 25);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(3);
            this.label6.Size = new System.Drawing.Size(69, 20);
            this.label6.TabIndex = 60;
            this.label6.Text = "Part Time";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(264, 25);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3);
            this.label5.Size = new System.Drawing.Size(75, 20);
            this.label5.TabIndex = 59;
            this.label5.Text = "Full Time";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(4, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3);
            this.label2.Size = new System.Drawing.Size(259, 20);
            this.label2.TabIndex = 58;
            this.label2.Text = "Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTotalHours12
            // 
            this.txtTotalHours12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours12.Location = new System.Drawing.Point(416, 299);
            this.txtTotalHours12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours12.Name = "txtTotalHours12";
            this.txtTotalHours12.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours12.TabIndex = 47;
            this.txtTotalHours12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours11
            // 
            this.txtTotalHours11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours11.Location = new System.Drawing.Point(416, 276);
            this.txtTotalHours11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours11.Name = "txtTotalHours11";
            this.txtTotalHours11.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours11.TabIndex = 43;
            this.txtTotalHours11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours10
            // 
            this.txtTotalHours10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours10.Location = new System.Drawing.Point(416, 253);
            this.txtTotalHours10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours10.Name = "txtTotalHours10";
            this.txtTotalHours10.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours10.TabIndex = 39;
            this.txtTotalHours10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime12
            // 
            this.txtPartTime12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime12.Location = new System.Drawing.Point(340, 299);
            this.txtPartTime12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime12.Name = "txtPartTime12";
            this.txtPartTime12.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime12.TabIndex = 46;
            this.txtPartTime12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime11
            // 
            this.txtPartTime11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime11.Location = new System.Drawing.Point(340, 276);
            this.txtPartTime11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime11.Name = "txtPartTime11";
            this.txtPartTime11.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime11.TabIndex = 42;
            this.txtPartTime11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime10
            // 
            this.txtPartTime10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime10.Location = new System.Drawing.Point(340, 253);
            this.txtPartTime10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime10.Name = "txtPartTime10";
            this.txtPartTime10.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime10.TabIndex = 38;
            this.txtPartTime10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours9
            // 
            this.txtTotalHours9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours9.Location = new System.Drawing.Point(416, 230);
            this.txtTotalHours9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours9.Name = "txtTotalHours9";
            this.txtTotalHours9.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours9.TabIndex = 35;
            this.txtTotalHours9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime9
            // 
            this.txtPartTime9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime9.Location = new System.Drawing.Point(340, 230);
            this.txtPartTime9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime9.Name = "txtPartTime9";
            this.txtPartTime9.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime9.TabIndex = 34;
            this.txtPartTime9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime12
            // 
            this.txtFullTime12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime12.Location = new System.Drawing.Point(264, 299);
            this.txtFullTime12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime12.Name = "txtFullTime12";
            this.txtFullTime12.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime12.TabIndex = 45;
            this.txtFullTime12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime11
            // 
            this.txtFullTime11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime11.Location = new System.Drawing.Point(264, 276);
            this.txtFullTime11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime11.Name = "txtFullTime11";
            this.txtFullTime11.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime11.TabIndex = 41;
            this.txtFullTime11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime10
            // 
            this.txtFullTime10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime10.Location = new System.Drawing.Point(264, 253);
            this.txtFullTime10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime10.Name = "txtFullTime10";
            this.txtFullTime10.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime10.TabIndex = 37;
            this.txtFullTime10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime9
            // 
            this.txtFullTime9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime9.Location = new System.Drawing.Point(264, 230);
            this.txtFullTime9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime9.Name = "txtFullTime9";
            this.txtFullTime9.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime9.TabIndex = 33;
            this.txtFullTime9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition12
            // 
            this.txtPosition12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition12.Location = new System.Drawing.Point(4, 299);
            this.txtPosition12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition12.Name = "txtPosition12";
            this.txtPosition12.Size = new System.Drawing.Size(259, 20);
            this.txtPosition12.TabIndex = 44;
            this.txtPosition12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition11
            // 
            this.txtPosition11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition11.Location = new System.Drawing.Point(4, 276);
            this.txtPosition11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition11.Name = "txtPosition11";
            this.txtPosition11.Size = new System.Drawing.Size(259, 20);
            this.txtPosition11.TabIndex = 40;
            this.txtPosition11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition10
            // 
            this.txtPosition10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition10.Location = new System.Drawing.Point(4, 253);
            this.txtPosition10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition10.Name = "txtPosition10";
            this.txtPosition10.Size = new System.Drawing.Size(259, 20);
            this.txtPosition10.TabIndex = 36;
            this.txtPosition10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition9
            // 
            this.txtPosition9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition9.Location = new System.Drawing.Point(4, 230);
            this.txtPosition9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition9.Name = "txtPosition9";
            this.txtPosition9.Size = new System.Drawing.Size(259, 20);
            this.txtPosition9.TabIndex = 32;
            this.txtPosition9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime5
            // 
            this.txtPartTime5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime5.Location = new System.Drawing.Point(340, 138);
            this.txtPartTime5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime5.Name = "txtPartTime5";
            this.txtPartTime5.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime5.TabIndex = 18;
            this.txtPartTime5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime8
            // 
            this.txtFullTime8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime8.Location = new System.Drawing.Point(264, 207);
            this.txtFullTime8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime8.Name = "txtFullTime8";
            this.txtFullTime8.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime8.TabIndex = 29;
            this.txtFullTime8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime7
            // 
            this.txtFullTime7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime7.Location = new System.Drawing.Point(264, 184);
            this.txtFullTime7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime7.Name = "txtFullTime7";
            this.txtFullTime7.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime7.TabIndex = 25;
            this.txtFullTime7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition5
            // 
            this.txtPosition5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition5.Location = new System.Drawing.Point(4, 138);
            this.txtPosition5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition5.Name = "txtPosition5";
            this.txtPosition5.Size = new System.Drawing.Size(259, 20);
            this.txtPosition5.TabIndex = 16;
            this.txtPosition5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime8
            // 
            this.txtPartTime8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime8.Location = new System.Drawing.Point(340, 207);
            this.txtPartTime8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime8.Name = "txtPartTime8";
            this.txtPartTime8.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime8.TabIndex = 30;
            this.txtPartTime8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime6
            // 
            this.txtFullTime6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime6.Location = new System.Drawing.Point(264, 161);
            this.txtFullTime6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime6.Name = "txtFullTime6";
            this.txtFullTime6.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime6.TabIndex = 21;
            this.txtFullTime6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition6
            // 
            this.txtPosition6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition6.Location = new System.Drawing.Point(4, 161);
            this.txtPosition6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition6.Name = "txtPosition6";
            this.txtPosition6.Size = new System.Drawing.Size(259, 20);
            this.txtPosition6.TabIndex = 20;
            this.txtPosition6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition8
            // 
            this.txtPosition8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition8.Location = new System.Drawing.Point(4, 207);
            this.txtPosition8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition8.Name = "txtPosition8";
            this.txtPosition8.Size = new System.Drawing.Size(259, 20);
            this.txtPosition8.TabIndex = 28;
            this.txtPosition8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours1
            // 
            this.txtTotalHours1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours1.Location = new System.Drawing.Point(416, 46);
            this.txtTotalHours1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours1.Name = "txtTotalHours1";
            this.txtTotalHours1.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours1.TabIndex = 3;
            this.txtTotalHours1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition7
            // 
            this.txtPosition7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition7.Location = new System.Drawing.Point(4, 184);
            this.txtPosition7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition7.Name = "txtPosition7";
            this.txtPosition7.Size = new System.Drawing.Size(259, 20);
            this.txtPosition7.TabIndex = 24;
            this.txtPosition7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition1
            // 
            this.txtPosition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition1.Location = new System.Drawing.Point(4, 46);
            this.txtPosition1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition1.Name = "txtPosition1";
            this.txtPosition1.Size = new System.Drawing.Size(259, 20);
            this.txtPosition1.TabIndex = 0;
            this.txtPosition1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime7
            // 
            this.txtPartTime7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime7.Location = new System.Drawing.Point(340, 184);
            this.txtPartTime7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime7.Name = "txtPartTime7";
            this.txtPartTime7.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime7.TabIndex = 26;
            this.txtPartTime7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours8
            // 
            this.txtTotalHours8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours8.Location = new System.Drawing.Point(416, 207);
            this.txtTotalHours8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours8.Name = "txtTotalHours8";
            this.txtTotalHours8.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours8.TabIndex = 31;
            this.txtTotalHours8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime1
            // 
            this.txtFullTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime1.Location = new System.Drawing.Point(264, 46);
            this.txtFullTime1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime1.Name = "txtFullTime1";
            this.txtFullTime1.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime1.TabIndex = 1;
            this.txtFullTime1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime6
            // 
            this.txtPartTime6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime6.Location = new System.Drawing.Point(340, 161);
            this.txtPartTime6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime6.Name = "txtPartTime6";
            this.txtPartTime6.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime6.TabIndex = 22;
            this.txtPartTime6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours7
            // 
            this.txtTotalHours7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours7.Location = new System.Drawing.Point(416, 184);
            this.txtTotalHours7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours7.Name = "txtTotalHours7";
            this.txtTotalHours7.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours7.TabIndex = 27;
            this.txtTotalHours7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime5
            // 
            this.txtFullTime5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime5.Location = new System.Drawing.Point(264, 138);
            this.txtFullTime5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime5.Name = "txtFullTime5";
            this.txtFullTime5.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime5.TabIndex = 17;
            this.txtFullTime5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime1
            // 
            this.txtPartTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime1.Location = new System.Drawing.Point(340, 46);
            this.txtPartTime1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime1.Name = "txtPartTime1";
            this.txtPartTime1.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime1.TabIndex = 2;
            this.txtPartTime1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours6
            // 
            this.txtTotalHours6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours6.Location = new System.Drawing.Point(416, 161);
            this.txtTotalHours6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours6.Name = "txtTotalHours6";
            this.txtTotalHours6.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours6.TabIndex = 23;
            this.txtTotalHours6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours5
            // 
            this.txtTotalHours5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours5.Location = new System.Drawing.Point(416, 138);
            this.txtTotalHours5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours5.Name = "txtTotalHours5";
            this.txtTotalHours5.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours5.TabIndex = 19;
            this.txtTotalHours5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours4
            // 
            this.txtTotalHours4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours4.Location = new System.Drawing.Point(416, 115);
            this.txtTotalHours4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours4.Name = "txtTotalHours4";
            this.txtTotalHours4.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours4.TabIndex = 15;
            this.txtTotalHours4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime4
            // 
            this.txtPartTime4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime4.Location = new System.Drawing.Point(340, 115);
            this.txtPartTime4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime4.Name = "txtPartTime4";
            this.txtPartTime4.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime4.TabIndex = 14;
            this.txtPartTime4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime4
            // 
            this.txtFullTime4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime4.Location = new System.Drawing.Point(264, 115);
            this.txtFullTime4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime4.Name = "txtFullTime4";
            this.txtFullTime4.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime4.TabIndex = 13;
            this.txtFullTime4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition4
            // 
            this.txtPosition4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition4.Location = new System.Drawing.Point(4, 115);
            this.txtPosition4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition4.Name = "txtPosition4";
            this.txtPosition4.Size = new System.Drawing.Size(259, 20);
            this.txtPosition4.TabIndex = 12;
            this.txtPosition4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours3
            // 
            this.txtTotalHours3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours3.Location = new System.Drawing.Point(416, 92);
            this.txtTotalHours3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours3.Name = "txtTotalHours3";
            this.txtTotalHours3.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours3.TabIndex = 11;
            this.txtTotalHours3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime3
            // 
            this.txtPartTime3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime3.Location = new System.Drawing.Point(340, 92);
            this.txtPartTime3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime3.Name = "txtPartTime3";
            this.txtPartTime3.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime3.TabIndex = 10;
            this.txtPartTime3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime3
            // 
            this.txtFullTime3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime3.Location = new System.Drawing.Point(264, 92);
            this.txtFullTime3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime3.Name = "txtFullTime3";
            this.txtFullTime3.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime3.TabIndex = 9;
            this.txtFullTime3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTotalHours2
            // 
            this.txtTotalHours2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalHours2.Location = new System.Drawing.Point(416, 69);
            this.txtTotalHours2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTotalHours2.Name = "txtTotalHours2";
            this.txtTotalHours2.Size = new System.Drawing.Size(76, 20);
            this.txtTotalHours2.TabIndex = 7;
            this.txtTotalHours2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPartTime2
            // 
            this.txtPartTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartTime2.Location = new System.Drawing.Point(340, 69);
            this.txtPartTime2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPartTime2.Name = "txtPartTime2";
            this.txtPartTime2.Size = new System.Drawing.Size(75, 20);
            this.txtPartTime2.TabIndex = 6;
            this.txtPartTime2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtFullTime2
            // 
            this.txtFullTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullTime2.Location = new System.Drawing.Point(264, 69);
            this.txtFullTime2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtFullTime2.Name = "txtFullTime2";
            this.txtFullTime2.Size = new System.Drawing.Size(75, 20);
            this.txtFullTime2.TabIndex = 5;
            this.txtFullTime2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPosition3
            // 
            this.txtPosition3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition3.Location = new System.Drawing.Point(4, 92);
            this.txtPosition3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition3.Name = "txtPosition3";
            this.txtPosition3.Size = new System.Drawing.Size(259, 20);
            this.txtPosition3.TabIndex = 8;
            this.txtPosition3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(419, 4);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(3);
            this.label4.Size = new System.Drawing.Size(70, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "Total";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(343, 4);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3);
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(264, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Number";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Location = new System.Drawing.Point(4, 4);
            this.lblComments.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Padding = new System.Windows.Forms.Padding(3);
            this.lblComments.Size = new System.Drawing.Size(259, 20);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Position";
            this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPosition2
            // 
            this.txtPosition2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPosition2.Location = new System.Drawing.Point(4, 69);
            this.txtPosition2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPosition2.Name = "txtPosition2";
            this.txtPosition2.Size = new System.Drawing.Size(259, 20);
            this.txtPosition2.TabIndex = 4;
            this.txtPosition2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // frmVerifyLabor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 369);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyLabor";
            this.Text = "Labor Expended";
            this.Load += new System.EventHandler(this.frmVerifyLabor_Load);
            this.Shown += new System.EventHandler(this.frmVerifyLabor_Shown);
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
        private System.Windows.Forms.TextBox txtPartTime5;
        private System.Windows.Forms.TextBox txtFullTime8;
        private System.Windows.Forms.TextBox txtFullTime7;
        private System.Windows.Forms.TextBox txtPosition5;
        private System.Windows.Forms.TextBox txtPartTime8;
        private System.Windows.Forms.TextBox txtFullTime6;
        private System.Windows.Forms.TextBox txtPosition6;
        private System.Windows.Forms.TextBox txtPosition8;
        private System.Windows.Forms.TextBox txtTotalHours1;
        private System.Windows.Forms.TextBox txtPosition7;
        private System.Windows.Forms.TextBox txtPosition1;
        private System.Windows.Forms.TextBox txtPartTime7;
        private System.Windows.Forms.TextBox txtTotalHours8;
        private System.Windows.Forms.TextBox txtFullTime1;
        private System.Windows.Forms.TextBox txtPartTime6;
        private System.Windows.Forms.TextBox txtTotalHours7;
        private System.Windows.Forms.TextBox txtFullTime5;
        private System.Windows.Forms.TextBox txtPartTime1;
        private System.Windows.Forms.TextBox txtTotalHours6;
        private System.Windows.Forms.TextBox txtTotalHours5;
        private System.Windows.Forms.TextBox txtTotalHours4;
        private System.Windows.Forms.TextBox txtPartTime4;
        private System.Windows.Forms.TextBox txtFullTime4;
        private System.Windows.Forms.TextBox txtPosition4;
        private System.Windows.Forms.TextBox txtTotalHours3;
        private System.Windows.Forms.TextBox txtPartTime3;
        private System.Windows.Forms.TextBox txtFullTime3;
        private System.Windows.Forms.TextBox txtTotalHours2;
        private System.Windows.Forms.TextBox txtPartTime2;
        private System.Windows.Forms.TextBox txtFullTime2;
        private System.Windows.Forms.TextBox txtPosition3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPosition2;
        private System.Windows.Forms.TextBox txtPartTime12;
        private System.Windows.Forms.TextBox txtPartTime11;
        private System.Windows.Forms.TextBox txtPartTime10;
        private System.Windows.Forms.TextBox txtTotalHours9;
        private System.Windows.Forms.TextBox txtPartTime9;
        private System.Windows.Forms.TextBox txtFullTime12;
        private System.Windows.Forms.TextBox txtFullTime11;
        private System.Windows.Forms.TextBox txtFullTime10;
        private System.Windows.Forms.TextBox txtFullTime9;
        private System.Windows.Forms.TextBox txtPosition12;
        private System.Windows.Forms.TextBox txtPosition11;
        private System.Windows.Forms.TextBox txtPosition10;
        private System.Windows.Forms.TextBox txtPosition9;
        private System.Windows.Forms.TextBox txtTotalHours12;
        private System.Windows.Forms.TextBox txtTotalHours11;
        private System.Windows.Forms.TextBox txtTotalHours10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
    }
}
